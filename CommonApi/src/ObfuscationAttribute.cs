/*
 * Declares a sealed attribute that may be placed several times on an assembly, type, member or
 * parameter and is not inherited by derived classes. Its four read-write properties store options
 * in private fields, which default to false or null.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Enum |
                AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method |
                AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Struct,
  AllowMultiple = true, Inherited = false)]
public sealed class ObfuscationAttribute : Attribute
{
  private bool m_applyToMembers;
  private bool m_exclude;
  private string? m_feature;
  private bool m_strip;

  public bool ApplyToMembers
  {
    get => m_applyToMembers;
    set => m_applyToMembers = value;
  }

  public bool Exclude
  {
    get => m_exclude;
    set => m_exclude = value;
  }

  public string? Feature
  {
    get => m_feature;
    set => m_feature = value;
  }

  public bool StripAfterObfuscation
  {
    get => m_strip;
    set => m_strip = value;
  }
}
