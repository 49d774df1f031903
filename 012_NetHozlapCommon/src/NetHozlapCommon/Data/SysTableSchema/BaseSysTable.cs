/*
 * Abstract base whose concrete subclasses must each implement Persist, which takes an RdTables
 * value.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Data.SysTableSchema
{
    public abstract class BaseSysTable
    {
        public abstract void Persist(RdTables tableName);
    }
}
