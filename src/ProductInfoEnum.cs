/*
 * Product detail keys, where InstalledProductName is 1 and InstallDate follows implicitly as 2.
 */
namespace C7mStrings
{
    public enum ProductInfoEnum
    {
        InstalledProductName = 1,
        InstallDate
    }
}
