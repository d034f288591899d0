/*
 * Declares a three-member enum whose default value, zero, is Test.
 */
namespace DalmeVio.Main
{
    public enum ButtonState
    {
        Test,
        Repair,
        Retest
    }
}
