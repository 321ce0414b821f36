namespace MaxCustomControls
{
    /// <summary>
    /// Implemented by controls that repaint themselves when the UI colour scheme changes.
    /// </summary>
    public interface CuiUpdatable
    {
        void UpdateColors();
    }
}
