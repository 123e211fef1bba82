/*
 * Keeps per-direction current data in the given list and hands entries out by index.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace lib.metOcean.current
{
    public class CurrentData
    {
        private readonly int _nDir;
        private readonly List<CurrentDataSingleDir> _singleDirs;

        public int NDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _nDir;
        }

        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CurrentData(List<CurrentDataSingleDir> singleDirs)
        {
            // NDir is fixed here while the list is kept by reference, so later changes to the list
            // do not change NDir.
            _nDir = singleDirs.Count;
            _singleDirs = singleDirs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CurrentDataSingleDir GetSingleDirCd(int iTheta)
        {
            return _singleDirs[iTheta];
        }
    }
}
