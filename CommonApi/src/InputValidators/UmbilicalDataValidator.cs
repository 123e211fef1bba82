/*
 * A FluentValidation validator over IUmbilicalDataInput whose constructor registers no rules.
 */
using System.Runtime.CompilerServices;
using CommonApi.interfaces;
using FluentValidation;

namespace CommonApi.InputValidators
{
  public class UmbilicalDataValidator : AbstractValidator<IUmbilicalDataInput>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public UmbilicalDataValidator()
    {
      
    }
  }
}
