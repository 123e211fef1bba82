/*
 * A FluentValidation validator over ISoilInput. Its two private rule methods each add a NotNull
 * check on one trench slope, with its own message for an empty value.
 */
using System.Runtime.CompilerServices;
using CommonApi.interfaces;
using FluentValidation;

namespace CommonApi.InputValidators
{
  public class TrenchModelValidator : AbstractValidator<ISoilInput>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TrenchModelValidator()
    {

    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ResultSlopeTrenchRule()
    {
      RuleFor(dto => dto.ResultSlopeTrench).NotNull().WithMessage("Result slope is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InterfSlopeTrenchRule()
    {
      RuleFor(dto => dto.InterfSlopeTrench).NotNull().WithMessage("Interface slope is empty");
    }
  }
}
