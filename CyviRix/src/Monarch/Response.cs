namespace CyviRix.Monarch
{
}
