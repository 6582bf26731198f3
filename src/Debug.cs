namespace CaltaDex.Debug
{
}
