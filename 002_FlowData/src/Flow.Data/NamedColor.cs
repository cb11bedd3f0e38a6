/*
 * Named theme colour slots, with Background as the zero default; the two-word members carry spaced
 * labels such as "Window Text".
 */
namespace Flow.Data
{
    public enum NamedColor
    {
        Background = 0,
        Window = 1,
        [EnumDescription("Window Text")] WindowText = 2,
        Header = 3,
        [EnumDescription("Header Text")] HeaderText = 4,
        Accent = 5,
        [EnumDescription("Accent Text")] AccentText = 6,
        Border = 7,
        Selector = 8,
    }
}
