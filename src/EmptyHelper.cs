/// <summary>
/// An internal class with no members, fields or behavior at all.
/// </summary>
internal class EmptyHelper
{
}
