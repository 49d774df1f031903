/*
 * Provides an XML file writer and two implementations of the Google client library's IDataStore,
 * which the OAuth flow uses to load and save its credentials. The repository-backed store keeps
 * one JSON-serialized value in a single token slot through the repository's getter and setter, so
 * every key maps to that same slot. The in-memory store does the same with a private field. Both
 * stores use the library's Newtonsoft-based serializer, and a static helper reads the stored JSON
 * back as a TokenResponse.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Json;
using Google.Apis.Util.Store;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;


namespace GooglaCalSyncV3
{
    public class Shared
    {
        

        /// <summary>
        /// The serializer is built from the runtime type of o, so a null o throws before any file
        /// is opened; FileMode.Create overwrites an existing file.
        /// </summary>
        public static void SerializeObject(object o, string fileName)
        {

            System.Xml.Serialization.XmlSerializer xmlFormat = new System.Xml.Serialization.XmlSerializer(o.GetType());
            using (Stream fStream = new FileStream(fileName, FileMode.Create))
            {
                xmlFormat.Serialize(fStream, o);
            }
        }
    }


    public class TelveraDataStore : IDataStore
    {


        /// <summary>
        /// Clearing writes an empty string, which GetAsync treats as nothing stored and answers
        /// with default(T).
        /// </summary>
        public Task ClearAsync()
        {
            TelveraRepository tr = new TelveraRepository();
            tr.GCalendarSetToken("");
            tr.Dispose();
            // Task.Delay(0) returns an already completed task, so the synchronous repository call
            // is presented as finished asynchronous work.
            return Task.Delay(0);
        }

        /// <summary>
        /// The key is ignored: deleting any key empties the single stored token, exactly as
        /// ClearAsync does.
        /// </summary>
        public Task DeleteAsync<T>(string key)
        {
            TelveraRepository tr = new TelveraRepository();
            tr.GCalendarSetToken("");
            tr.Dispose();
            return Task.Delay(0);

        }

        /// <summary>
        /// The token is read and the repository disposed before deserializing; a null or empty
        /// token yields a completed task holding default(T).
        /// </summary>
        public Task<T> GetAsync<T>(string key)
        {
            T tmp = default(T);
            TelveraRepository tr = new TelveraRepository();
            string token = tr.GCalendarGetToken();
            tr.Dispose();
            var tcs = new TaskCompletionSource<T>();
            if (!string.IsNullOrEmpty(token))
            {
                try
                {
                    tmp = NewtonsoftJsonSerializer.Instance.Deserialize<T>(token);
                }
                catch (Exception ex)
                {
                    tmp = default(T);
                    // The task is faulted here, so the TrySetResult below has no effect and
                    // callers awaiting it see this exception.
                    tcs.SetException(ex);
                }
            }
            tcs.TrySetResult(tmp);
            return tcs.Task;
        }

        /// <summary>
        /// The key is not stored; value is serialized to JSON and written as the one token.
        /// </summary>
        public Task StoreAsync<T>(string key, T value)
        {
            try
            {
                string token = NewtonsoftJsonSerializer.Instance.Serialize(value);
                using (TelveraRepository tr = new TelveraRepository())
                {
                    tr.GCalendarSetToken(token);
                }
            }
            catch (Exception)
            {

            }
            return Task.Delay(0);
        }

        /// <summary>
        /// Reads the same slot as GetAsync, but any exception during deserialization results in
        /// null instead of a faulted task.
        /// </summary>
        public static Google.Apis.Auth.OAuth2.Responses.TokenResponse GetRefrehToken()
        {
            TelveraRepository tr = new TelveraRepository();
            string token = tr.GCalendarGetToken();
            tr.Dispose();
            Google.Apis.Auth.OAuth2.Responses.TokenResponse t = null;
            try
            {
                t = NewtonsoftJsonSerializer.Instance.Deserialize<Google.Apis.Auth.OAuth2.Responses.TokenResponse>(token);

            }

            catch (Exception)
            {
                t = null;
            }
            return t;
        }

    }


    /// <summary>
    /// Keeps tokens in memory
    /// </summary>
    public class DemoDataStore : IDataStore
    {
        /// <summary>
        /// token holds the last stored value as JSON, and userName holds the key passed to the last
        /// StoreAsync; ClearAsync and DeleteAsync reset both.
        /// </summary>
        private string token = string.Empty;
        private string userName = string.Empty;

        public Task ClearAsync()
        {
            token = string.Empty;
            userName = string.Empty;
            return Task.Delay(0);
        }

        public Task DeleteAsync<T>(string key)
        {
            token = string.Empty;
            userName = string.Empty;
            return Task.Delay(0);
        }

        public Task<T> GetAsync<T>(string key)
        {
            T tmp = default(T);
            if (!string.IsNullOrEmpty(token))
            {
                // Unlike the repository store, a deserialization error here is thrown straight out
                // of GetAsync rather than returned as a faulted task.
                tmp = NewtonsoftJsonSerializer.Instance.Deserialize<T>(token);
            }

            return Task.FromResult<T>(tmp);
        }

        public Task StoreAsync<T>(string key, T value)
        {
            token = NewtonsoftJsonSerializer.Instance.Serialize(value);
            userName = key;
            return Task.Delay(0);
        }
    }
}
