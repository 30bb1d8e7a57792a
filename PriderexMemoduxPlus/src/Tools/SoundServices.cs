/*
 * Plays wave files from the configured sound folder. Both public methods in SoundServices close
 * the single shared stream, open the requested file and hand it to SoundPlayerAsync.
 * SoundPlayerAsync copies the whole stream into a byte array, pins it and starts asynchronous
 * winmm playback from memory. Loading the next sound stops the sound still playing and frees the
 * previous pin.
 */
namespace Priderex.MemoduxPlus.Tools
{
    using Priderex.MemoduxPlus.DB;
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    public class SoundServices
    {
        private static Logger logger = Logger.getLogger(typeof(SoundServices));
        /// <summary>
        /// Both play methods share this stream, and each call closes the previous one before
        /// opening a new file, so this field holds at most one file handle.
        /// </summary>
        private static System.IO.FileStream c_oWaveStream = null;

        public static void PlayArticulation(VocableBean oVocable, bool bKArticulation)
        {
            string soundLocation = ResourcesLocations.GetSoundLocation();
            string soundName = oVocable.getSoundName();
            // With bKArticulation false, the first character of the sound name is replaced by "1",
            // so "0abc" becomes "1abc", but only if that file exists; otherwise the default name
            // is kept. Substring(1) needs a name at least one character long.
            if (!bKArticulation)
            {
                string path = "1" + soundName.Substring(1);
                if (File.Exists(soundLocation + path + ".wav"))
                {
                    soundName = path;
                }
            }
            if (File.Exists(soundLocation + soundName + ".wav"))
            {
                try
                {
                    if (c_oWaveStream != null)
                    {
                        c_oWaveStream.Close();
                        c_oWaveStream = null;
                    }
                    c_oWaveStream = new System.IO.FileStream(soundLocation + soundName + ".wav", FileMode.Open, FileAccess.Read);
                    // PlaySound reads the file fully into memory, so playback does not depend on
                    // this stream, which is closed here once the call returns.
                    SoundPlayerAsync.PlaySound(c_oWaveStream);
                }
                catch (InvalidOperationException exception)
                {
                    logger.Error("System.InvalidOperationException '" + exception.Message + "' beim Versuch die Sounddatei '" + soundLocation + soundName + ".wav' der Vokabel '" + oVocable.getWord() + "' abzuspielen", "PlayArticulation");
                }
                catch (IOException exception2)
                {
                    logger.Error("System.IO.Exception: '" + exception2.Message + "' ist beim Zugriff auf die Datei '" + soundLocation + soundName + ".wav' zu der Vokabel '" + oVocable.getWord() + "' aufgetreten", "PlayArticulation");
                }
                finally
                {
                    if (c_oWaveStream != null)
                    {
                        c_oWaveStream.Close();
                        c_oWaveStream = null;
                    }
                }
            }
            else
            {
                logger.Error("Die Sounddatei '" + soundLocation + soundName + ".wav' zu der Vokabel '" + oVocable.getWord() + "' wurde nicht gefunden. Die Aussprache war " + (bKArticulation ? "'K'" : "'C'"), "PlayArticulation");
            }
        }

        public static void PlayWaveFile(string strWaveFile)
        {
            string soundLocation = ResourcesLocations.GetSoundLocation();
            // The check is case-sensitive: "a" becomes "a.wav", and "a.WAV" becomes "a.WAV.wav".
            if (!strWaveFile.EndsWith(".wav"))
            {
                strWaveFile = strWaveFile + ".wav";
            }
            if (File.Exists(soundLocation + strWaveFile))
            {
                try
                {
                    if (c_oWaveStream != null)
                    {
                        c_oWaveStream.Close();
                        c_oWaveStream = null;
                    }
                    c_oWaveStream = new System.IO.FileStream(soundLocation + strWaveFile, FileMode.Open, FileAccess.Read);
                    SoundPlayerAsync.PlaySound(c_oWaveStream);
                }
                catch (InvalidOperationException exception)
                {
                    logger.Error("System.InvalidOperationException '" + exception.Message + "' beim Versuch die Sounddatei '" + soundLocation + strWaveFile + "' abzuspielen", "PlayWaveFile");
                }
                catch (IOException exception2)
                {
                    logger.Error("System.IO.Exception: '" + exception2.Message + "' ist beim Zugriff auf die Datei '" + soundLocation + strWaveFile + "' aufgetreten", "PlayWaveFile");
                }
                finally
                {
                    // Playback keeps running after this close, because its bytes were already
                    // copied into the pinned buffer.
                    if (c_oWaveStream != null)
                    {
                        c_oWaveStream.Close();
                        c_oWaveStream = null;
                    }
                }
            }
            else
            {
                logger.Error("Die Sounddatei '" + (soundLocation + strWaveFile) + "' wurde nicht gefunden.", "PlayWaveFile");
            }
        }
    }

    public static class SoundPlayerAsync
    {
        /// <summary>
        /// Holds the pin on the current buffer. winmm plays asynchronously straight from this
        /// memory, so the buffer stays pinned until the next sound replaces it.
        /// </summary>
        private static GCHandle? gcHandle = null;
        private static byte[] bytesToPlay = null;

        [DllImport("winmm.dll", SetLastError=true)]
        public static extern bool PlaySound(byte[] ptrToSound, UIntPtr hmod, uint fdwSound);
        [DllImport("winmm.dll", SetLastError=true)]
        public static extern bool PlaySound(IntPtr ptrToSound, UIntPtr hmod, uint fdwSound);

        private static byte[] BytesToPlay
        {
            get
            {
                return bytesToPlay;
            }
            set
            {
                // Freeing the handle first stops the current sound and releases the old pin before
                // the new buffer takes its place.
                FreeHandle();
                bytesToPlay = value;
            }
        }

        public static void PlaySound(Stream stream)
        {
            PlaySound(stream, SoundFlags.SND_ASYNC | SoundFlags.SND_MEMORY);
        }

        public static void PlaySound(Stream stream, SoundFlags flags)
        {
            LoadStream(stream);
            // ASYNC and MEMORY are always added, whatever the caller passes. A null stream leaves
            // no bytes, and calling PlaySound with a null sound stops any sound that is playing.
            flags |= SoundFlags.SND_ASYNC;
            flags |= SoundFlags.SND_MEMORY;
            if (BytesToPlay != null)
            {
                gcHandle = new GCHandle?(GCHandle.Alloc(BytesToPlay, GCHandleType.Pinned));
                PlaySound(gcHandle.Value.AddrOfPinnedObject(), UIntPtr.Zero, (uint) flags);
            }
            else
            {
                PlaySound(null, UIntPtr.Zero, (uint) flags);
            }
        }

        private static void LoadStream(Stream stream)
        {
            if (stream != null)
            {
                // The buffer is sized to the stream's full length and filled by a single Read call
                // from the current position.
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, (int) stream.Length);
                BytesToPlay = buffer;
            }
            else
            {
                BytesToPlay = null;
            }
        }

        private static void FreeHandle()
        {
            if (gcHandle.HasValue)
            {
                // Playback is stopped before the handle is freed, because winmm may still be
                // reading the pinned memory.
                PlaySound(null, UIntPtr.Zero, 0);
                gcHandle.Value.Free();
                gcHandle = null;
            }
        }
    }
}
