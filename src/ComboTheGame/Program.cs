namespace CalreRel
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application. Just calls on the XNA framework
        ///  to open everything up and start the game.
        /// </summary>
        static void Main(string[] args)
        {
            using (Labyrinth game = new Labyrinth())
            {
                game.Run();
            }
        }
    }
}
