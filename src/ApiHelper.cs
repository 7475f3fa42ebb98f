// FormText names these two namespaces in its usings and calls none of their members; they are
// declared here, empty, so it builds.
namespace Route.IxvoroApiLib
{
    class ApiHelper
    {
    }
}

namespace AgvServer.Route.IxvoroApiLib
{
    class ApiHelper
    {
    }
}
