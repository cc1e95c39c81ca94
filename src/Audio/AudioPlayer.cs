/*
 * Plays a byte buffer as 16-bit mono sound and reports when playback ends. PlayData scales the
 * given rate by PlaySpeed, detaches and releases any earlier player and stream, wraps the bytes in
 * a WaveMemoryStream and starts an ExtendedSoundPlayer. That player's background task waits until
 * a computed end time and then raises SoundFinished, which carries the handlers of
 * OnSoundFinished. StopPlaying detaches those handlers before stopping and raises OnSoundFinished
 * itself.
 */
using System;
using System.Media;
using System.Threading;
using System.Threading.Tasks;

namespace FileViewer.Audio
{
    class AudioPlayer
    {
        /// <summary>
        /// Sample format given to the stream; bytes per sample also sets the duration PlayAsync
        /// computes.
        /// </summary>
        private const int numberOfChannels        = 1;
        private const int numberOfBytesPerSample  = 2;
        private const int numberOfBitsPerSample   = 16;
        private ExtendedSoundPlayer ExtendedSoundPlayer { get; set; }
        private WaveMemoryStream WMS { get; set; }

        /// <summary>
        /// Multiplies the sample rate passed to PlayData, so 2 plays twice as fast and shortens the
        /// computed duration by half; the constructor sets 1.
        /// </summary>
        internal float PlaySpeed { get; set; }
        public bool IsPlaying { get; set; }

		/// <summary>
		/// Forwarded to the player's SoundFinished; StopPlaying raises it directly instead.
		/// </summary>
		public event EventHandler OnSoundFinished;

        public AudioPlayer()
        {
            PlaySpeed = 1;
        }
        /// <summary>
        /// Runs on the finalizer thread and releases the player and stream if DisposeResources was
        /// not called.
        /// </summary>
        ~AudioPlayer()
        {
            UnsubscribeToSoundPlayerEvents();
            DisposeResources();
		}

        public void DisposeResources()
        {
            WMS?.Dispose();
            UnsubscribeToSoundPlayerEvents();
            ExtendedSoundPlayer?.Dispose();
		}

        public void PlayData(byte[] audioDataAsBytes, float frequency)
        {
            // Example: 8000 Hz at speed 1.5 gives 12000; the stream header gets the value
            // truncated to int, the duration uses the float.
            float requiredFrequency = frequency * PlaySpeed;
            // A sound still playing is stopped without telling its end, and its player let go of.
            UnsubscribeToSoundPlayerEvents();
            ExtendedSoundPlayer?.Stop();
            ExtendedSoundPlayer?.Dispose();
            WMS?.Dispose();
            WMS = new WaveMemoryStream(audioDataAsBytes, (int)requiredFrequency, numberOfBitsPerSample, numberOfChannels);
            ExtendedSoundPlayer = new ExtendedSoundPlayer(WMS);

            // The handlers of OnSoundFinished as they stand now are copied onto the player;
            // handlers added to OnSoundFinished later reach only the player of the next PlayData
            // call.
            SubscribeToSoundPlayerEvents();
            ExtendedSoundPlayer.PlayAsync(audioDataAsBytes.Length, requiredFrequency, numberOfBytesPerSample);
        }
        
        private void SubscribeToSoundPlayerEvents()
        {
            if (ExtendedSoundPlayer != null)
            {
                ExtendedSoundPlayer.SoundFinished += OnSoundFinished;
            }
        }

        private void UnsubscribeToSoundPlayerEvents()
        {
            if (ExtendedSoundPlayer != null)
            {
                ExtendedSoundPlayer.SoundFinished -= OnSoundFinished;
            }
        }

        public void StopPlaying()
        {
            if (ExtendedSoundPlayer == null)
                return;
            // The end is told here, so the stopped player must not tell it again when its
            // playback thread ends.
            UnsubscribeToSoundPlayerEvents();
            this.ExtendedSoundPlayer?.Stop();
            OnSoundFinished?.Invoke(this, new EventArgs());
        }

        public TimeSpan GetRemainingTime()
        {
            // Negative once StopAt has passed; needs a player, so it must follow PlayData.
            return this.ExtendedSoundPlayer.StopAt - DateTime.Now;
        }
    }

    /// <summary>
    /// SoundPlayer that tracks its own end time and raises SoundFinished when that time is reached
    /// or the play is cancelled.
    /// </summary>
    public class ExtendedSoundPlayer : SoundPlayer
    {
        /// <summary>
        /// Cancelled by Stop to end the wait loop; one source per player, so a cancelled player
        /// cannot be started again.
        /// </summary>
        private CancellationTokenSource TokenSource = new CancellationTokenSource();
        private CancellationToken CancellationToken;

        public DateTime StopAt { get; private set; }
        /// <summary>
        /// Tells Stop whether to cancel the wait loop or stop the base player directly; cleared
        /// when SoundFinished is raised.
        /// </summary>
        private bool PlayingAsync;

        public event EventHandler SoundFinished;

        public ExtendedSoundPlayer(WaveMemoryStream wms) : base(wms)
        {
            CancellationToken = TokenSource.Token;
        }

        ~ExtendedSoundPlayer()
        {
            TokenSource.Dispose(); // Dispose the CancellationTokenSource
            base.Dispose();
        }

        /// <summary>
        /// Hides the base Dispose, so it runs only through a reference typed as
        /// ExtendedSoundPlayer.
        /// </summary>
        public new void Dispose() // To avoid memory leaks, call and properly dispose all ressources
        {
            TokenSource.Dispose(); // Dispose the CancellationTokenSource
            base.Dispose();
        }

        public void PlayAsync(int numberOfBytesInStream, float frequency, int numberOfBytesPerSample)
        {
            PlayingAsync = true;
            // Bytes divided by bytes per millisecond. Example: 16000 bytes at 8000 Hz and 2 bytes
            // per sample gives 16000 / 16 = 1000 ms.
            double durationInMs = ((double)numberOfBytesInStream / (numberOfBytesPerSample * frequency / 1000f));

            StopAt = DateTime.Now.AddMilliseconds(durationInMs);

            // If the token is cancelled before the task starts, the body never runs and
            // SoundFinished is not raised.
            Task.Run(() =>
            {
                try
                {
                    Play();
                    // Play returns at once, so this loop holds the task until StopAt, checking for
                    // cancellation every 10 ms.
                    while (DateTime.Now < StopAt)
                    {
                        CancellationToken.ThrowIfCancellationRequested();
                        Task.Delay(10).Wait();
                    }
                }
                catch (OperationCanceledException)
                {
                    base.Stop();
                }
                finally
                {
                    // Runs after both a natural end and a cancellation, on the task's thread, not
                    // on the caller's thread.
                    OnSoundFinished(); // Raise the SoundFinished event
                }
            }, CancellationToken);
        }

        public new void Stop()
        {
            if (PlayingAsync)
                TokenSource.Cancel();
            else
                base.Stop();
        }

        protected virtual void OnSoundFinished()
        {
            PlayingAsync = false;
            SoundFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
