namespace App
{
    /// <summary>
    /// The program's adminClass under the name ElevationForm uses.
    /// </summary>
    public class UacManager : Picture2avi.adminClass
    {
        public bool IsAdministrator()
        {
            return AmIAdmin();
        }
    }
}
