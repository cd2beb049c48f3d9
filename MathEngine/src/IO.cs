using System;

namespace MathEngine
{
    public static class IO
    {
        /// <summary>
        /// Creates an empty line in the console.
        /// </summary>
        public static void EmptyLine()
        {
            Console.WriteLine();
        }

        /// <summary>
        /// Used to pause the console.
        /// </summary>
        public static void Pause()
        {
            Console.WriteLine("Press any key to continue.");
            Console.ReadLine();
        }

        
    }
}
