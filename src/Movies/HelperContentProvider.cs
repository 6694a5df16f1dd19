/*
 * Prints the given object's ToString() to the console; a null argument throws.
 */
using System;

namespace Movies
{
    class HelperContentProvider
    {
        public static void OmitWarning(Object ex)
        {
            Console.WriteLine(ex.ToString());
        }
    }
}
