// Namespaces that Belrelix's files import but that hold no types.
namespace Belrelix.Common { }
namespace Belrelix.DTO.Interviews { }
namespace Belrelix.DTO.Lookups { }
namespace Belrelix.Models.Activities { }
namespace Belrelix.Models.Candidate.Submission { }
namespace Belrelix.Models.Candidates { }
namespace Belrelix.Models.Locations { }
namespace Belrelix.Models.Mapping { }
namespace Belrelix.Models.Users { }
