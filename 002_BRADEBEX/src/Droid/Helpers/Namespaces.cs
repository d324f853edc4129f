// Namespaces that files of the app import while no type of the app lives in them yet.
namespace BRADEBEX.Droid.Api { }
namespace BRADEBEX.Droid.Controls { }
namespace BRADEBEX.Droid.Interface { }
namespace BRADEBEX.Droid.Model.Database { }
namespace BRADEBEX.Droid.ModelList { }
namespace BRADEBEX.Droid.PaymentMethod { }
namespace BRADEBEX.Droid.Services { }
namespace BRADEBEX.Droid.Utility { }
