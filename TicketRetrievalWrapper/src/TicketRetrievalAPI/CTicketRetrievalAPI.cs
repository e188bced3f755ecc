/*
 * Fetches a ticket document from a service over HTTP GET and answers pattern queries on it through
 * one CGDCJsonParser. The document number and PCC are URL-escaped and appended as a query string,
 * and the call blocks until the body arrives. Each pattern method takes the JSON text again, so
 * every call parses the whole document anew.
 */
using System;
using System.Net.Http;
using SYSALIXJsonParser;

namespace TicketRetrievalAPI
{
    /// <summary>
    /// Fetches ticket documents from the ticket retrieval service and reads them by pattern.
    /// </summary>
    public class CTicketRetrievalAPI
    {
        #region member variables
        /// <summary>
        /// Static, so all instances share one client and its connections.
        /// </summary>
        static readonly HttpClient m_httpClient = new HttpClient();
        CGDCJsonParser m_parser = new CGDCJsonParser();
        #endregion

        #region public interfaces
        public string GetTicketRetrievalResponse(string url, string docNumber, string pcc)
        {
            // Throws on a failing status or no answer.
            return m_httpClient.GetStringAsync(url + "?docNumber=" + Uri.EscapeDataString(docNumber)
                + "&pcc=" + Uri.EscapeDataString(pcc)).GetAwaiter().GetResult();
        }
        public int GetObjectCount(string jsonResponse, string pattern)
        {
            return m_parser.GetObjectCount(jsonResponse, pattern);
        }
        public bool CheckIfPropertyExist(string jsonResponse, string pattern)
        {
            return m_parser.CheckIfPropertyExist(jsonResponse, pattern);
        }
        public string GetValueOfTypeString(string jsonResponse, string pattern)
        {
            return m_parser.GetValueOfTypeString(jsonResponse, pattern);
        }
        #endregion
    }
}
