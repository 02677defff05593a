// Namespaces that the app and the InfoCenter import but take nothing from; a type makes each exist.
namespace Com.Evletro.Common.Analytics.Tracking.App { internal static class Marker { } }
namespace Com.Evletro.Common.Analytics.Tracking.Bases { internal static class Marker { } }
namespace Com.Evletro.Common.Analytics.Tracking.Svc { internal static class Marker { } }
namespace Com.Evletro.Common.Controller { internal static class Marker { } }
namespace Com.Evletro.Common.DataAccess { internal static class Marker { } }
namespace Com.Evletro.Common.Efa.Helper { internal static class Marker { } }
namespace Com.Evletro.Common.EvletroService { internal static class Marker { } }
namespace Com.Evletro.Common.Extensions { internal static class Marker { } }
namespace Com.Evletro.Common.Interfaces { internal static class Marker { } }
namespace Com.Evletro.Common.Map { internal static class Marker { } }
namespace Com.Evletro.Common.Net { internal static class Marker { } }
namespace Com.Evletro.Common.Net.MVVMHttp { internal static class Marker { } }
namespace Com.Evletro.Common.Platforms { internal static class Marker { } }
namespace Com.Evletro.Common.Push { internal static class Marker { } }
namespace Com.Evletro.Common.Template { internal static class Marker { } }
namespace Com.Evletro.Common.Util.Converter { internal static class Marker { } }
namespace Com.Evletro.Common.Util.Logger { internal static class Marker { } }
