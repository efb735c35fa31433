/*
 * Stand-in for the Modbus device (the DAC board, or any device ModbConfigurator monitors): a plain
 * Modbus slave on libmodbus serving holding registers 0..0xFFFF, with no meaning given to any
 * register. Function 03 reads them; functions 06 and 16 store what they write.
 *
 *   modbus-slave tcp PORT  [ADDR=VALUE ...]   Modbus TCP on 127.0.0.1:PORT
 *   modbus-slave rtu DEVICE [ADDR=VALUE ...]  Modbus RTU on a serial device, as slave 1
 *
 * ADDR=VALUE presets a register (decimal or 0x hex). Over TCP it serves the next client after one
 * disconnects.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <errno.h>
#include <modbus.h>

int main(int argc, char **argv)
{
    modbus_mapping_t *map;
    modbus_t *ctx;
    uint8_t query[MODBUS_TCP_MAX_ADU_LENGTH];
    int i, rc, tcp, server = -1;

    if (argc < 3 || (strcmp(argv[1], "tcp") && strcmp(argv[1], "rtu"))) {
        fprintf(stderr, "usage: %s tcp PORT|rtu DEVICE [ADDR=VALUE ...]\n", argv[0]);
        return 2;
    }
    map = modbus_mapping_new(0, 0, 0x10000, 0);
    for (i = 3; i < argc; i++) {
        char *eq = strchr(argv[i], '=');
        if (!eq) continue;
        map->tab_registers[strtol(argv[i], NULL, 0) & 0xFFFF] = (uint16_t)strtol(eq + 1, NULL, 0);
    }
    tcp = strcmp(argv[1], "tcp") == 0;
    if (tcp) {
        ctx = modbus_new_tcp("127.0.0.1", atoi(argv[2]));
        server = modbus_tcp_listen(ctx, 1);
        if (server < 0) {
            fprintf(stderr, "listen: %s\n", modbus_strerror(errno));
            return 1;
        }
    } else {
        ctx = modbus_new_rtu(argv[2], 9600, 'N', 8, 1);
        modbus_set_slave(ctx, 1);
        if (modbus_connect(ctx) < 0) {
            fprintf(stderr, "open %s: %s\n", argv[2], modbus_strerror(errno));
            return 1;
        }
    }
    printf("ready\n");
    fflush(stdout);
    for (;;) {
        if (tcp && modbus_tcp_accept(ctx, &server) < 0) continue;
        for (;;) {
            rc = modbus_receive(ctx, query);
            if (rc > 0)
                modbus_reply(ctx, query, rc, map);
            else if (rc < 0 && tcp)
                break;               /* the client went away: wait for the next one */
            else if (rc < 0)
                modbus_flush(ctx);   /* a bad RTU frame: drop it and go on */
        }
        if (tcp) close(modbus_get_socket(ctx));
    }
}
