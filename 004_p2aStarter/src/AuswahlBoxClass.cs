/*
 * Stores the top, left, height and width of a selection box; each set_ method assigns its argument
 * to the matching field and returns it, and the class offers no getters.
 */
using System;

namespace p2aStarter
{
    public class AuswahlBoxClass
    {
        private Int32 top = 0;
        private Int32 left = 0;
        private Int32 height = 0;
        private Int32 width = 0;


        public Int32 set_Top(Int32 t)
        {   
            this.top = t;
            return this.top;
        }

        public Int32 set_Left(Int32 l)
        {
            this.left = l;
            return this.left;
        }

        public Int32 set_Height(Int32 h)
        {
            this.height = h;
            return this.height;
        }

        public Int32 set_Width(Int32 w)
        {
            this.width = w;
            return this.width;
        }
    }
}
