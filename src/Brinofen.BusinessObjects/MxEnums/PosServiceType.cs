/*
 * None is -1, so default(PosServiceType), which is 0, is DineIn rather than None.
 */
namespace Brinofen.BusinessObjects.MxEnums
{
    public enum PosServiceType
    {
        None = -1,
        DineIn = 0,
        ToGo = 1,
        Delivery = 2,
        Pickup = 3,
        DriveThru = 4,
        Catering = 5
    }
}
