// Stand-in for Windows' COM interop assembly of the Windows Script Host, which no machine here has.
// The assistant's Config copies an assembly of this name beside its settings; no member of it is
// called anywhere, so it holds none.
