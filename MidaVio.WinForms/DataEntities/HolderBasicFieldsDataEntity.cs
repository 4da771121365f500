/*
 * Plain data holder for a holder's name, unique code and id.
 */
namespace MidaVio.WinForms.DataEntities
{
    public class HolderBasicFieldsDataEntity
    {
        public string HolderName { get; set; }
        public string HolderUniqueCode { get; set; }
        public int HolderId { get; set; }
    }
}
