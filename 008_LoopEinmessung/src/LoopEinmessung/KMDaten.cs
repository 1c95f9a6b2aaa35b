namespace LoopEinmessung
{
    /// <summary>
    /// The measured data a printed report takes as its source (C_printOptions.src). The program
    /// that fills it is not in this repository, so nothing more of it is known.
    /// </summary>
    public class KMDaten
    {
    }
}
