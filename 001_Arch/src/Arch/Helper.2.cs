namespace Arch
{
}
