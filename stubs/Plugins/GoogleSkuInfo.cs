// Stand-in for the Prime31 Google In-App Billing plug-in's product details (class GoogleSkuInfo).
// Not a copy of the maker's code; src/ only passes lists of it along, reading nothing.
public class GoogleSkuInfo
{
}
