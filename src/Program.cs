namespace The_Adhara_War
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (God game = new God())
            {
                game.Run();
            }
        }
    }
#endif
}
