/*
 * Toast positions numbered 0 to 2: top, bottom, center.
 */
namespace PrinoRia
{
    public enum ToastGravity
    {
        Top = 0,
        Bottom = 1,
        Center = 2,
    }
}
