/*
 * Names two shape kinds, rectangle and circle, as enum constants.
 */
namespace App
{
    public enum Shape
    {
        //矩形
        Rectangle,
        Circle
    }
}
