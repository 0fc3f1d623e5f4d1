/*
 * Declares an empty public class that holds no state or behavior.
 */
namespace p2aStarter
{
    public class ImageManipulationClass
    {
    }
}
