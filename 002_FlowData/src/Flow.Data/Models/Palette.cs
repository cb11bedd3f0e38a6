/*
 * Declares a model class with no members, so its instances carry no data.
 */
namespace Flow.Data.Models
{
    public class Palette
    {
    }
}
