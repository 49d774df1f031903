/*
 * Posts an admin notification message as JSON to a local HTTP service and waits synchronously for
 * the reply. Every failure, including a non-success status, is caught and discarded, so the method
 * returns normally whether or not the message was delivered.
 */
using NetHozlapCommon.Shared;
using System;
using System.Net.Http;
namespace NetHozlapCommon.TaskHelper
{
    public class ServerServiceApi
    {

        public static void NotifyAdmin(string message) {
            try
            {
               
                string outResult = string.Empty;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri("http://localhost:9090");
                    HttpResponseMessage response = client.PostAsJsonAsync("api/AdminNotify", message).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        outResult = response.Content.ReadAsAsync<string>().Result;
                    }
                    else
                    {
                        throw new Exception("server service responded error: " + response.ToString());
                    }
                }
              
            }
            catch (Exception)
            {
  
            }
        
        }

    }



}
