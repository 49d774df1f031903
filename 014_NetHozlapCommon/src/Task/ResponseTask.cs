/*
 * Routes a single response XML file to the matching reader by the text of its Header/Interface
 * node: OpenCase goes to OpenCaseResponseTask, OpenMotion goes to MotionResponseTask, and any
 * other value is ignored.
 */
using System;

using NetHozlapCommon.Model.OpenMotion;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;

namespace NetHozlapCommon.Task
{
    public class ResponseTask
    {
        public ResponseTask() { }        

        /// <summary>
        /// The readers' boolean results are discarded and nothing is archived here; load errors or
        /// a missing Interface node are not caught and reach the caller.
        /// </summary>
        public void GetResponseFile(string xmlFileName)
        {            
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            using (StreamReader reader = new StreamReader(xmlFileName))
            {
                xmldoc.LoadXml(reader.ReadToEnd().Trim());
            }
            string interfaceType = xmldoc.DocumentElement.SelectSingleNode("//Header/Interface").FirstChild.Value;

            switch (interfaceType)
            {
                case "OpenCase":
                    {
                        OpenCaseResponseTask openCaseResponse = new OpenCaseResponseTask();
                        openCaseResponse.ReadXmlResponseFile(xmlFileName);
                        break;
                    }
                case "OpenMotion":
                    {
                        MotionResponseTask motionResponse = new MotionResponseTask();
                        motionResponse.ReadXmlResponseFile(xmlFileName);
                        break;
                    }
                default:
                    break;
            }
            
        }
    }
}
