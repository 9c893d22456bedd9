namespace ObtaVel
{
    /// <summary>
    /// One-row counter: IslemNo is the last transaction number handed out.
    /// </summary>
    public class Islem
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
    }
}
