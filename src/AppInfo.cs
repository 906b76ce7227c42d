namespace PelteVio
{
    // The application loaded in the reader, as RT150Comm.get_loaded_application reports it.
    public class AppInfo
    {
        public int id;
        public int version;
    }
}
