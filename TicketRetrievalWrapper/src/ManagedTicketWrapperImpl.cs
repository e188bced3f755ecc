using System;
using System.Runtime.InteropServices;
using TicketRetrievalAPI;

namespace TicketRetrievalWrapper
{
    /// <summary>
    /// Every public call swallows exceptions and returns null, 0 or false, so a caller cannot tell
    /// a failure from an empty result.
    /// </summary>
    internal class ManagedTicketWrapperImpl : IDisposable
    {
        #region member variables
        CTicketRetrievalAPI m_ticketAPI = null;

        #endregion

        #region constructor
        public ManagedTicketWrapperImpl()
        {
            // Do the initializations            
            m_ticketAPI = new CTicketRetrievalAPI();
        }
        #endregion

        #region dispose implementation
        //-----------------------------------------------------------------------------------------

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects.
        protected virtual void Dispose(bool disposing)
        {
            // The false path releases nothing, since other objects must not be touched from a
            // finalizer.
            if (disposing)
            {	// non-gc lifetime
                ReleaseTicketApi();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseTicketApi()
        {
            // Free any other managed objects here.
            IDisposable disposable = m_ticketAPI as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            // Clearing the field makes a second Dispose do nothing; later calls hit a null
            // reference, which their catch turns into the empty result.
            m_ticketAPI = null;
        }
        #endregion

        #region public interfaces
        public string GetTicketRetrievalResponse(string url, string docNumber, string pcc)
        {
            try
            {
                return m_ticketAPI.GetTicketRetrievalResponse(url, docNumber, pcc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public int GetObjectCount(string jsonResponse, string pattern)
        {
            try
            {
                return m_ticketAPI.GetObjectCount(jsonResponse, pattern);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Marshals the bool as a single byte across interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CheckIfPropertyExist(string jsonResponse, string pattern)
        {
            try
            {
                return m_ticketAPI.CheckIfPropertyExist(jsonResponse, pattern);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetValueOfTypeString(string jsonResponse, string pattern)
        {
            try
            {
                return m_ticketAPI.GetValueOfTypeString(jsonResponse, pattern);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
