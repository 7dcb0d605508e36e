/*
 * Declares the icon mode choices, of which only Small is defined.
 */
namespace Wellazo.Exams.Dratetra
{
    public enum IconMode
    {
        Small
    }
}
