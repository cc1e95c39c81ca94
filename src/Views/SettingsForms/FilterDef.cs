namespace FileViewer.Views.SettingsForms
{
    // Delegates must ALWAYS be declared at the namespace level, not within a class.
    public delegate void NewCustomFilterHandler(object sender, EventArgsCustomFilter e);

}
