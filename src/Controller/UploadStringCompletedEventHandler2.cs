namespace v2rayN.Controller
{
    public delegate void UploadStringCompletedEventHandler2(object sender, string requesttype, UploadStringCompletedEventArgs2 e);
}
