/*
 * Declares platform actions: exit, rate, ads, banner and more games.
 */
using UnityEngine;

public interface Hander
{
    void exit();
    void rate();
    void show();
    void show_banner();
    void hide_banner();
    void moregame();
}
