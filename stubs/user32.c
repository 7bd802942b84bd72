/* Stand-in for the one Windows user32.dll call the main window makes (HideCaret on the log).
   Mono loads it as libuser32.so from beside service.exe; there is no caret to hide here. */
int HideCaret(void *hWnd)
{
    return 0;
}
