namespace v2rayN.View
{
    /// <summary>
    /// Named by fields that nothing assigns; the waiting overlay the pages show is LoadDialog.
    /// </summary>
    public class MaskPanel
    {
    }

    /// <summary>
    /// Named by fields that nothing assigns; the message dialog the pages show is MessageBoxForm.
    /// </summary>
    public class MessagePanel
    {
    }
}
