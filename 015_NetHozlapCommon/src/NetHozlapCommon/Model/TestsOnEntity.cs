/*
 * Test helper that reads a whole file as text and passes it, with the given type, to
 * Helper.Desrialize, discarding the result.
 */
using System;
using NetHozlapCommon.Model.Events.Entity;
using System.IO;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Model
{
    public class TestsOnEntity
    {
        public TestsOnEntity()
        {
        }

        public static void TestEntityDesrialize(string fileName, Type typeName)
        {
            Helper.Desrialize(File.ReadAllText(fileName), typeName);
        }
    }
}
