using System.Runtime.CompilerServices;

// The tests read the app's texts through StringDecoder and its data through DataRepository.
[assembly: InternalsVisibleTo("Tests")]
