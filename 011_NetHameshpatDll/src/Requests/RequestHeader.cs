/*
 * Base class for requests that carry a header of request ID, user type and user ID, and that share
 * a cycle of building the request, sending it and reading the reply through three virtual methods.
 */
using NetHameshpatDll;
using NetHameshpatDll.Properties;
using NetHameshpatDll.Requests;
using NetHameshpatDll.WSGetDecisions;
using System.Windows.Forms;
namespace NetHameshpatDll.Requests
{
	public class RequestHeader
	{

        public int RequestId;
		
	
		
		public string RefToLastError = string.Empty;
        public string LastError = "";
        

        public string UserType;
		public string UserId;
       
        
        private bool runAsDemo;
		public RequestHeader()
		{}


		public RequestHeader(int requestID, string userType, string userID)
		{
			RequestId = requestID;
			UserType = userType;
			UserId = userID;
		}

        public bool RunAsDemo
        {
            get { return runAsDemo; }
            set { runAsDemo = value; }
        }

        /// <summary>
        /// All three virtual methods do nothing here. A subclass that does not override one of them
        /// turns that step into a no-op.
        /// </summary>
        public virtual void BuildXMLRequestFile(string filename)
        { 
        
        }

        public virtual void BuildXMLResponceFile(string RequestFilePath, string ResponseFilePath)
        {

        }

        public virtual void ReadFromResponceFile(string ResponseFile)
        { 
        
        }
        
	}
}
