namespace dramezo
{
    /// <summary>
    /// Progress reporting for long reads.
    /// </summary>
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void SetText(string text);
        void StepTo(int value);
        bool IsAborting { get; }
    }
}
