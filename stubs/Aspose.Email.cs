// Stand-in for Aspose.Email, a licensed library that is not used here. The dialog names the
// namespace Aspose.Email.Mapi and the type PersonalStorage and calls nothing on them.
namespace Aspose.Email.Mapi
{
}

namespace Aspose.Email.Storage.Pst
{
	public class PersonalStorage
	{
	}
}
