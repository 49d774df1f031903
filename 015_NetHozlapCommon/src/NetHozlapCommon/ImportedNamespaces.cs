// Namespaces that the 015 files import (using lines) but hold nothing used here; declared empty so the usings resolve.
namespace NetHozlapCommon.Shared.DataTypes { }
namespace NetHozlapCommon.Shared.Enum { }
namespace NetHozlapCommon.Shared.Enums { }
namespace NetHozlapCommon.Shared.Entity { }
namespace NetHozlapCommon.Shared.Exceptions { }
namespace NetHozlapCommon.Shared.Model.Events.Entity { }
namespace NetHozlapCommon.Model.Common.Validation { }
namespace NetHozlapCommon.Model.Common.Entity { }
namespace NetHozlapCommon.Model.Argility { }
namespace NetHozlapCommon.Model.Events.Data_Types { }
