using System.Runtime.CompilerServices;

// The tests drive the voucher logic (voucher items, storing strategies, the catalogue) directly.
[assembly: InternalsVisibleTo("Alviro.Tests")]
