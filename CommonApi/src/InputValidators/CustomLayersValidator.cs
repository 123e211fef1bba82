namespace CommonApi.InputValidators
{
    using System;
    using System.Linq;
    using FluentValidation;
    using interfaces;

    public class CustomLayersValidator : AbstractValidator<IPipeDataInput>
    {
        public CustomLayersValidator()
        {
            // Total layer thickness may not exceed the inner radius, e.g. outer 0.5 and wall 0.025
            // allow 0.225. A negative or unknown bore counts as 0, so any positive total then fails.
            RuleFor(x => x.CustomLayers.Sum(l => l.LayerThickness)).LessThanOrEqualTo(x => Math.Max((x.Diameter - 2 * x.SteelWallThickness) / 2 ?? 0, 0)).WithState(x =>
                (
                    "Equal", $"{nameof(x.Diameter)} - 2 * {nameof(x.SteelWallThickness)} = {(x.Diameter - 2 * x.SteelWallThickness).ToString()}",
                    $"{nameof(x.CustomLayers)}.{nameof(x.CustomLayers.Count)} = {(x.CustomLayers.Count).ToString()}"));
        }
    }
}
