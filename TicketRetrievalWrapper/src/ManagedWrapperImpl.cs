/*
 * Owns one parser created in the constructor and releases it through the standard dispose pattern,
 * leaving the field null afterwards.
 */
using System;
using System.Runtime.InteropServices;

internal class ManagedWrapperImpl : IDisposable
{
    private SYSALIXJsonParser.CGDCJsonParser m_parser;
    
    public ManagedWrapperImpl()
    {
        m_parser = new SYSALIXJsonParser.CGDCJsonParser();
    }
    
    private void DisposeParser() {
        // The as-cast yields null when the parser does not implement IDisposable, so disposal then
        // only clears the field.
        IDisposable disposable = m_parser as IDisposable;
        if (disposable != null) {
            disposable.Dispose();
        }
        // Clearing the field makes repeated Dispose calls do nothing.
        m_parser = null;
    }
    
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDispose) {
        if (bDispose) {
            DisposeParser();
        }
    }
    
    // SYSALIX Parser Disposer
    public void Dispose()
        { Dispose(true); GC.SuppressFinalize(this); }
}
