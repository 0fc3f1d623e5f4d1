namespace Picture2avi
{
    /// <summary>
    /// The licence text dialog: App.AgreementForm under the program's name.
    /// </summary>
    public class frmAGREEClass : App.AgreementForm
    {
    }
}
