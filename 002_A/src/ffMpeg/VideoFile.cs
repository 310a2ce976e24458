namespace ffMpeg
{
    public class VideoFile
    {
    }
}
