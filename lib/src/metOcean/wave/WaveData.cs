/*
 * Keeps per-direction wave data in the given list and hands entries out by index.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace lib.metOcean.wave
{
    public class WaveData
    {
        private readonly int _nDir;
        private readonly List<WaveDataSingleDir> _singleDirs;

        public int NDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _nDir;
        }

        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveData(List<WaveDataSingleDir> singleDirs)
        {
            // The count is taken once while the list is kept by reference, so later changes to the
            // list do not change NDir.
            _nDir = singleDirs.Count;
            _singleDirs = singleDirs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveDataSingleDir GetSingleDirWd(int iTheta)
        {
            return _singleDirs[iTheta];
        }
    }
}
