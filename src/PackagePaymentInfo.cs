namespace DataState
{
    /// <summary>
    /// What the gift package panel sells: the shop id, its product and where a cancel leads.
    /// </summary>
    public class PackagePaymentInfo
    {
        public int ShopID;
        public int JumpFlag;
        public int payAction;
    }
}
