/*
 * Declares a single-method contract that acts on a given CaseFile and returns nothing.
 */
using CommonApi;

namespace StableLinesLegacyIo.CaseFileReaders;

public interface ICaseFileReader
{
  void Read (CaseFile caseFile);
}
