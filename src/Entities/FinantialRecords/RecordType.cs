namespace VELTADEX.PortalCondomino.Entities.FinantialRecords
{
    /// <summary>
    /// Kind of document a debt line comes from.
    /// </summary>
    public enum RecordType
    {
        Notice,
        Credit
    }
}
