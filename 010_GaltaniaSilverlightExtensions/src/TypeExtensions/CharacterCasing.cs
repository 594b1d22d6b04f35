 /*
  * Lists the casing choices: unchanged, lower case or upper case.
  */
 namespace Galtania.Silverlight.Extensions.TypeExtensions
{
    public enum CharacterCasing
    {
        Normal,
        Lower,
        Upper
    }
}
