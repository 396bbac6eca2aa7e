namespace UIConfigurator
{
    /// <summary>
    /// Lets the scan timer's tick be posted to the form's thread.
    /// </summary>
    public delegate void TxTimerDelegate(object obj);
}
