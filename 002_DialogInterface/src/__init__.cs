namespace DialogInterface {
}
