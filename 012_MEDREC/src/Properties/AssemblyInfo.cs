// The tests reach the program's internal classes (signature store, session record, document content).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
