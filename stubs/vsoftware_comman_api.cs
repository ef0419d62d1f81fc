// Stand-in for the maker's shared library vsoftware_comman_api, which no registry serves. The
// dialog reads only the product's title, the caption of its messages.
namespace vsoftware_comman_api
{
	public class Product
	{
		public string pd_title { get; set; }
	}
}
