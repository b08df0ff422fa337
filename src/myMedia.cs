namespace norreTec
{
    using System.Media;

    internal static class myMedia
    {
        public static void myKeyClick()
        {
            // Play returns at once, and the stream name must match the embedded resource's full
            // name.
            new SoundPlayer(typeof(myMedia).Assembly.GetManifestResourceStream("norreTec.keyclick.wav")).Play();
        }
    }
}
