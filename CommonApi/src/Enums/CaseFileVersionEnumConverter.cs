using System;
using System.Runtime.CompilerServices;
using lib.enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace CommonApi.Enums
{
  //See https://stackoverflow.com/a/19307158
  public class CaseFileVersionEnumConverter : StringEnumConverter
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanConvert(Type objectType)
    {
      // Matches only this exact enum type.
      return objectType == typeof(CaseFileVersionEnum);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
      // A JSON null gives a null string, which the switch below maps to null.
      var enumString = JToken.Load(reader).ToObject<string>();
      return ParseCaseFileVersion(enumString!);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static CaseFileVersionEnum? ParseCaseFileVersion(string value)
    {
      // A tag or a member name, as the inherited writer writes it, is read; anything else gives
      // null rather than an exception, so callers must handle a null version.
      return value switch
      {
        "2.0" => CaseFileVersionEnum.v2,
        _     => Enum.TryParse(value, out CaseFileVersionEnum named) ? named : null
      };
    }
  }
}
