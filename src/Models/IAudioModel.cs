namespace FileViewer.Models
{
    interface IAudioModel : IFilterable
    {
        /// <summary>
        /// Data to display in audio view.
        /// </summary>
        float[] DataToPlot { get; set; }

        /// <summary>
        /// Count of leading points with no data.
        /// </summary>
        int NumberOfNullPoints { get; set; }

        /// <summary>
        /// Converts filtered float data to byte data.
        /// </summary>
        byte[] ConvertFilteredDataToByte();

        /// <summary>
        /// Applies a gain to the audio data if gain is 0 original audio bytes are returned, otherwise
        /// the new audio bytes are exported
        /// </summary>
        /// <param name="audioBytes">Audio data to magnify.</param>
        /// <param name="magnification">Multiplicative gain to apply to data.</param>
        /// <returns>Amplified signal</returns>
        byte[] AmplifyAudio(byte[] audioBytes, int magnification);
    }
}
